namespace Epic.Release.Deployment
{
    /// <summary>
    ///     The application database ids.
    /// </summary>
    public static class ApplicationIdentifiers
    {
        /// <summary>
        ///     The social care financials.
        /// </summary>
        public const int SocialCareFinancials = -1;

        /// <summary>
        ///     hs web.
        /// </summary>
        public const int HSWeb = 127;

        /// <summary>
        ///     The my chart.
        /// </summary>
        public const int MyChart = 168;

        /// <summary>
        ///     The slicer dicer.
        /// </summary>
        public const int SlicerDicer = 190;

        /// <summary>
        ///     The patient engagement.
        /// </summary>
        public const int PatientEngagement = 216;

        /// <summary>
        ///     The bi restful web server.
        /// </summary>
        public const int BIRestfulWebServer = 221;

        /// <summary>
        ///     The web blob service.
        /// </summary>
        public const int WebBlobService = 233;

        /// <summary>
        ///     The welcome web.
        /// </summary>
        public const int WelcomeWeb = 234;

        /// <summary>
        ///     The clarity console.
        /// </summary>
        public const int ClarityConsole = 244;

        /// <summary>
        ///     The hop start scheduler.
        /// </summary>
        public const int HopStartScheduler = 278;

        /// <summary>
        ///     The enterprise monitoring collector.
        /// </summary>
        public const int EnterpriseMonitoringCollector = 283;
    }
}
