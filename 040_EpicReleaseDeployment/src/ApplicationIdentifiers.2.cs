/*
 * Named integer constants identifying applications; SocialCareFinancials alone is negative, and
 * the rest are distinct positive values.
 */
namespace Epic.Release.Deployment
{
    public static class ApplicationIdentifiers
    {
        /// <summary>
        /// Being const, these values are compiled into calling assemblies, so changing one requires
        /// recompiling its callers.
        /// </summary>
        public const int SocialCareFinancials = -1;
        public const int HSWeb = 127;
        public const int MyChart = 168;
        public const int SlicerDicer = 190;
        public const int PatientEngagement = 216;
        public const int BIRestfulWebServer = 221;
        public const int WebBlobService = 233;
        public const int WelcomeWeb = 234;
        public const int ClarityConsole = 244;
        public const int HopStartScheduler = 278;
        public const int EnterpriseMonitoringCollector = 283;
    }
}
