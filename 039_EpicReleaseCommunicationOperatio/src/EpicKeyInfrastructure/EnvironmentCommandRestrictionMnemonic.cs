using System.ComponentModel;

namespace Epic.Release.Communication.OperationalDatabase.EpicKeyInfrastructure
{
    /// <summary>
    /// The types of device registry command restriction mnemonics
    /// </summary>
    public enum EnvironmentCommandRestrictionMnemonic
    {
        /// <summary>
        /// Use for production MyChart Website.
        /// </summary>
        [Description("MyChartWeb")]
        MyChartWeb = 1,

        /// <summary>
        /// Use for production MyChart Mobile.
        /// </summary>
        [Description("MyChartMobile")]
        MyChartMobile = 2,

        /// <summary>
        /// Use for production Bedside MyChart.
        /// </summary>
        [Description("MyChartBedside")]
        MyChartBedside = 3,

        /// <summary>
        /// Use for production RSWeb.
        /// </summary>
        [Description("WelcomeWeb")]
        WelcomeWeb = 4,

        /// <summary>
        /// Use for Interconnect.
        /// </summary>
        [Description("WelcomeIC")]
        WelcomeInterconnect = 5,

        /// <summary>
        /// Use for Bedside MyChart Filler.
        /// </summary>
        [Description("MyChartBedsideTV")]
        MyChartBedsideTV = 6,

        /// <summary>
        /// Use for production RSW32.
        /// </summary>
        [Description("WelcomeWindows")]
        WelcomeWindows = 7,

        /// <summary>
        /// Use for perimeter authentication. Including Epic Rover.
        /// </summary>
        [Description("PerimeterAuth")]
        PerimeterAuthentication = 8,

        /// <summary>
        /// Use for the CRASH Encryption that is wrapped by eMonitor.
        /// </summary>
        [Description("EcfProxy")]
        EcfProxy = 9,

        /// <summary>
        /// Use for the Bedside MyChart page.
        /// </summary>
        [Description("MyChartBedsides")]
        MyChartBedsides = 10,

        /// <summary>
        /// Use for Hopper.
        /// </summary>
        [Description("HopStart")]
        HopStart = 11,

        /// <summary>
        /// Use for SlicerDicer.
        /// </summary>
        [Description("SlicerDicer")]
        SlicerDicer = 12,

        /// <summary>
        /// Use for Toolbox.
        /// </summary>
        [Description("MedicalRecords")]
        MedicalRecords = 13,

        /// <summary>
        /// Use for eMonitor.
        /// </summary>
        [Description("EpicMonitor")]
        EpicMonitor = 14,

        /// <summary>
        /// Use for eMonitor Print Service.
        /// </summary>
        [Description("EpicPrintService")]
        EpicPrintService = 15,

        /// <summary>
        /// Use for Epic CareLink.
        /// </summary>
        [Description("EpicCareLink")]
        EpicCareLink = 16,

        /// <summary>
        /// Use for Hyperspace.
        /// </summary>
        [Description("Interconnect")]
        Interconnect = 17,

        /// <summary>
        /// Use for Microsoft ADFS External Local.
        /// </summary>
        [Description("SecurityTokenService")]
        SecurityTokenService = 18,

        /// <summary>
        /// Use for the EJS Web Blob Service (EWS).
        /// </summary>
        [Description("WebBlobService")]
        WebBlobService = 19,

        /// <summary>
        /// Use for Hyperspace Web Client.
        /// </summary>
        [Description("HyperspaceWeb")]
        HyperspaceWeb = 20,

        /// <summary>
        /// Use for the EpicCare Remote Client.
        /// </summary>
        [Description("EpicCareRemoteClient")]
        EpicCareRemoteClient = 21,

        /// <summary>
        /// Use for Willow Ambulatory.
        /// </summary>
        [Description("WillowAmbulatory")]
        WillowAmbulatory = 22,

        /// <summary>
        /// Use for Caboodle.
        /// </summary>
        [Description("Caboodle")]
        Caboodle = 23,

        /// <summary>
        /// Use for CLARITYCON.
        /// </summary>
        [Description("ClarityConsole")]
        ClarityConsole = 24,

        /// <summary>
        /// Use for Kuiper.
        /// </summary>
        [Description("Kuiper")]
        Kuiper = 25
    }
}
