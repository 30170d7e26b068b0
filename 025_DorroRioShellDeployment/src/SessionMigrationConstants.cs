namespace DorroRio.Shell.Deployment
{
    /// <summary>
    /// Constants related to session migration ODB settings
    /// </summary>
    public static class SessionMigrationConstants
    {
        /// <summary>
        /// The xpath that points to the session migration node
        /// in the application.logging.config
        /// </summary>
        public const string SessionMigrationXPath = "/configuration/epic.sessionMigration";

        /// <summary>
        /// The Enabled attribute name.
        /// </summary>
        public const string EnabledAttributeName = "Enabled";
        
        /// <summary>
        /// The initial delay attribute name.
        /// </summary>
        public const string InitialDelayAttributeName = "InitialDelay";
        
        /// <summary>
        /// The load balancer cookie attribute name.
        /// </summary>
        public const string LoadBalancerCookieAttributeName = "LoadBalancerCookieName";
        
        /// <summary>
        /// The certificate name pattern attribute name.
        /// </summary>
        public const string CertificateNamePatternAttributeName = "AllowedMismatchedCertificationNamePattern";

        /// <summary>
        /// The regex pattern for the load balancer cookie
        /// </summary>
        public const string LoadBalancerCookieNameRegex = @"^[\w!#$%^&*\-+.'`~]+$";

        /// <summary>
        /// The regex pattern for the certificate name pattern
        /// </summary>
        public const string CertificateNamePatternRegex = @"^((\*\.)+((?!-)[A-Z0-9-]{1,63}(?<!-)\.)*(?!-)[A-Z0-9-]{1,63}(?<!-))+\.[A-Z][A-Z0-9\-]{0,61}[A-Z0-9]$";
    }
}
