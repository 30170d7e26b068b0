/*
 * Collects the shared names that the configuration code relies on: the config folder under an
 * instance root, the table of known server roles, the managed listener kinds, the config file
 * names, the protected store user keys and a time-unit enum. ConfigurationHelper<T> joins
 * ConfigFolder to an instance root path to find files, falling back to a plain Config folder under
 * that root. Some names must stay in step across types: ProtectedUserKeys.Claims_User_3mHosting
 * equals the XmlRoot name of Claims3mHostingXmlConfig. Public const values are copied into every
 * assembly that uses them, so changing one requires rebuilding its callers.
 */
namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Add constants for ConfigurationHelper.
    /// Add the file name of your new configuration file in the 'ConfigFileNames' class.
    /// Add your protected store user keys here, if required, in the 'ProtectedUserKeys' class.
    /// 
    /// E.g: 
    /// pubsub.config assembly is registered as "epic.backplane.pubsubconfig.providers.xmlFile" in utilities.protectedStoreUsers.dat
    /// Add a constant for "epic.backplane.pubsubconfig.providers.xmlFile" in the ProtectedUserKeys class.
    /// </summary>
    public static class ConfigurationConstants
    {
        /// <summary>
        /// The sub-folder of our config files, under an instance root path.
        /// </summary>
        public const string ConfigFolder = @"Web\App_Data\Config";

        /// <summary>
        /// This array defines the known built in server roles,
        /// and tag them for XML configuration via this utility,
        /// or manual XML creation.
        /// </summary>
        public static readonly ServerRoleDefinition[] KnownServerRoles = new ServerRoleDefinition[] {
            new ServerRoleDefinition
            {
                // KnownServerRoles holds 19 entries in a fixed order. Four of them, the first,
                // tenth, eleventh and fifteenth, set FullConfigViaUI to true, and the rest set it
                // to false. Mnemonic is the short key and often differs from DisplayName. One
                // mnemonic contains spaces and another contains a slash and a hyphen, so code that
                // uses mnemonics as identifiers, file names or XML names must not assume they are
                // single plain words. Nothing in this array checks that mnemonics are unique. The
                // array reference is readonly, but its elements can still be replaced at runtime.
                DisplayName = "General Web Service Host",
                Mnemonic = "GeneralWebServiceHost",
                Description =  "Exposes web services to external systems for the " +
                              "purpose of executing business logic in an Epic Caché " +
                              "server environment.",
                FullConfigViaUI = true
            },
            new ServerRoleDefinition
            {
                DisplayName = "EDI",
                Mnemonic = "EDI",
                Description = "Connects proprietary Epic applications to any " +
                              "standards-based endpoint.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Claims",
                Mnemonic = "Claims",
                Description = "Exposes services needed to communicate billing " +
                              "information.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Epic Handheld Web Service Host",
                Mnemonic = "EpicOnHand-CC/MM",
                Description = "Allows handheld devices running Epic Haiku, Canto " +
                              "and Rover to connect to an internal Epic Caché server " +
                              "environment.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Epic Monitor Notification Service",
                Mnemonic = "ICU",
                Description = "Allows for notification messages to be sent directly to Epic " +
                              "Monitor workstations.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Archiving",
                Mnemonic = "Archiving",
                Description = "Manages archiving and retrieval of archived data requests from " +
                              "an Epic Caché server environment.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "IntraConnect Message Bus",
                Mnemonic = "CE-Enterprise",
                Description = "Transports messages within an IntraConnect community.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Event Notification",
                Mnemonic = "EventNotification",
                Description = "Provides the ability to send events to the subscribed parties.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "MyChart",
                Mnemonic = "MyChart",
                Description = "Exposes configuration needed for some uses of MyChart with external SSO authentication system.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "MyChart Mobile",
                Mnemonic = "MyChartMobile",
                Description = "Exposes MyChart Mobile web services to external systems for the " +
                              "purpose of executing business logic in an Epic Caché " +
                              "server environment.",
                FullConfigViaUI = true
            },
            new ServerRoleDefinition
            {
                DisplayName = "Care Everywhere",
                Mnemonic = "CE-Community",
                Description = "Transports messages between organizations that participate in Care Everywhere.",
                FullConfigViaUI = true
            },
            new ServerRoleDefinition
            {
                DisplayName = "Managed Care",
                Mnemonic = "ManagedCare",
                Description = "Exposes services needed to communicate with Tapestry.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Welcome Kiosk",
                Mnemonic = "Kiosk",
                Description = "Enables patient health summary document related functionality used by Welcome kiosk.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Willow Clinical Decision Support",
                Mnemonic = "Willow",
                Description = "Enables clinical decision support related functionality.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "BCA",
                Mnemonic = "BCA",
                Description = "Updates and transfers Business Continuity Access reports.",
                FullConfigViaUI = true
            },
            new ServerRoleDefinition
            {
                DisplayName = "ITK HTTP Handler",
                Mnemonic = "ITK HTTP Handler",
                Description = "Send summary of care documents to clinicians using standards outlined in the Interoperability Toolkit (ITK).",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "ACG Integration",
                Mnemonic = "ACG",
                Description = "Connects proprietary Epic applications (CDW) to a third-party server (ACG) to allow for file exchange and running the ACG engine remotely.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Epic Hosting",
                Mnemonic = "Hosting",
                Description = "Enables functionality used with Epic hosting infrastructure.",
                FullConfigViaUI = false
            },
            new ServerRoleDefinition
            {
                DisplayName = "Stargate",
                Mnemonic = "Stargate",
                Description = "Acts as a hub for receiving and processing content upload/download requests from Stargate clients.",
                FullConfigViaUI = false
            }
        };

        /// <summary>
        /// This array defines the mnemonic strings for the managed listener types.
        /// </summary>
        public static readonly string[] ManagedListenerKinds = new string[] {
            "ArchiveCacheListener",
            "BCAServerMaster",
            "CacheListener",
            "PrintingCacheListener"
        };

        /// <summary>
        /// This is a class that contains only string constants.
        /// It defines the file name of the config files.
        /// </summary>
        public static class ConfigFileNames
        {
            /// <summary>
            /// Archiving.config
            /// </summary>
            public const string Archiving = "Archiving.config";

            /// <summary>
            /// BCAServer.config
            /// </summary>
            public const string BCAServer = "BCAServer.config";

            /// <summary>
            /// CareEverywhere.config
            /// </summary>
            public const string CareEverywhere = "CareEverywhere.config";

            /// <summary>
            /// CareEverywhere.DirectAgent.config
            /// </summary>
            public const string CareEverywhereDirectAgent = "CareEverywhere.DirectAgent.config";


            /// <summary>
            /// Claims.3M.config
            /// </summary>
            public const string Claims3m = "Claims.3M.config";

            /// <summary>
            /// Claims.3M.hosting.config
            /// </summary>
            public const string Claims3mHosting = "Claims.3M.hosting.config";

            /// <summary>
            /// Willow.ClinicalDecisionSupport.config
            /// </summary>
            public const string ClinicalDecisionSupport = "Willow.ClinicalDecisionSupport.config";

            /// <summary>
            /// Deployments.config
            /// </summary>
            public const string Deployments = "Deployments.config";

            /// <summary>
            /// Diagnostics.config
            /// </summary>
            public const string Diagnostics = "Diagnostics.config";

            /// <summary>
            /// Ecf.config
            /// </summary>
            public const string Ecf = "Ecf.config";

            /// <summary>
            /// EnabledProtocols.config
            /// </summary>
            public const string EnabledProtocol = "EnabledProtocols.config";

            /// <summary>
            /// net.config
            /// </summary>
            public const string EpicNet = "net.config";

            /// <summary>
            /// ErrorLogging.config
            /// </summary>
            public const string ErrorLogging = "ErrorLogging.config";

            /// <summary>
            /// Events.config
            /// </summary>
            public const string EventNotification = "Events.config";

            /// <summary>
            /// Facade.config
            /// </summary>
            public const string Facade = "Facade.config";

            /// <summary>
            /// FullDirector.config
            /// </summary>
            public const string FullDirector = "FullDirector.config";

            /// <summary>
            /// General.config
            /// </summary>
            public const string General = "General.config";

            /// <summary>
            /// Hosting.config
            /// </summary>
            public const string Hosting = "Hosting.config";

            /// <summary>
            /// Instrumentation.config
            /// </summary>
            public const string Instrumentation = "Instrumentation.config";

            /// <summary>
            /// ListenerManager.config
            /// </summary>
            public const string ListenerManager = "ListenerManager.config";

            /// <summary>
            /// LocalUsers.config
            /// </summary>
            public const string LocalUsers = "LocalUsers.config";

            /// <summary>
            /// ManagedCare.config
            /// </summary>
            public const string ManagedCare = "ManagedCare.config";

            /// <summary>
            /// MyChartMobile.config
            /// </summary>
            public const string MyChartMobile = "MyChartMobile.config";

            /// <summary>
            /// PatientAccessAuthentication.config
            /// </summary>
            public const string PatientAccessAuthentication = "PatientAccessAuthentication.config";

            /// <summary>
            /// PatientHealthSummary.config
            /// </summary>
            public const string PatientHealthSummary = "PatientHealthSummary.config";

            /// <summary>
            /// PolicyOptions.config
            /// </summary>
            public const string PolicyOptions = "PolicyOptions.config";

            /// <summary>
            /// ProtectedStore.config
            /// </summary>
            public const string ProtectedStore = "ProtectedStore.config";

            /// <summary>
            /// PubSub.config
            /// </summary>
            public const string PubSub = "PubSub.config";

            /// <summary>
            /// Routing.config
            /// </summary>
            public const string Routing = "Routing.config";

            /// <summary>
            /// Security.config
            /// </summary>
            public const string Security = "Security.config";

            /// <summary>
            /// Sentinel.config
            /// </summary>
            public const string Sentinel = "Sentinel.config";

            /// <summary>
            /// ServiceDiscovery.config
            /// </summary>
            public const string ServiceDiscovery = "ServiceDiscovery.config";

            /// <summary>
            /// Stargate.config
            /// </summary>
            public const string Stargate = "Stargate.config";

            /// <summary>
            /// StatusPage.config
            /// </summary>
            public const string StatusPage = "StatusPage.config";

            /// <summary>
            /// tnsnames.ora
            /// </summary>
            public const string OracleTns = "tnsnames.ora";
        }

        /// <summary>
        /// This is a class that contains only string constants.
        /// It defines the naming convention of the protected store user keys.
        /// </summary>
        internal static class ProtectedUserKeys
        {
            /// <summary>
            /// epic.claims.3MHosting
            /// </summary>
            public const string Claims_User_3mHosting = "epic.claims.3MHosting";

            /// <summary>
            /// epic.enterpriseservices.hosting
            /// </summary>
            public const string Interconnect_User_Hosting = "epic.enterpriseservices.hosting";

            /// <summary>
            /// epic.enterpriseservices.diagnostics
            /// </summary>
            public const string Interconnect_TraceFileEncryption = "epic.enterpriseservices.diagnostics";

            /// <summary>
            /// epic.epiccare.ACGintegratorACG
            /// </summary>
            public const string Epiccare_User_AcgIntegrator = "epic.epiccare.ACGintegratorACG";

            /// <summary>
            /// epic.epiccare.ACGintegratorCDW
            /// </summary>
            public const string Epiccare_User_AcgIntegratorCdw = "epic.epiccare.ACGintegratorCDW";

            /// <summary>
            /// epic.enterpriseservices.errorlogging
            /// </summary>
            public const string Interconnect_ErrorLogging = "epic.enterpriseservices.errorlogging";

            /// <summary>
            /// epic.enterpriseservices.pubsub
            /// </summary>
            public const string Interconnect_Pubsub = "epic.enterpriseservices.pubsub";

            /// <summary>
            /// epic.patientAccessAuthentication
            /// </summary>
            public const string MyChart_PatientAuthentication = "epic.patientAccessAuthentication";
        }

        /// <summary>
        /// Time interval units of conversion
        /// </summary>
        public enum Units
        {
            /// <summary>
            /// The values are explicit and start at 1, so default(Units), which is what an
            /// unassigned field holds, is 0 and matches no member. Enum.IsDefined(typeof(Units), 0)
            /// is false, and a switch over the six members falls to its default branch for that
            /// value. The numbers rise with the size of the unit, so comparing two Units values
            /// orders them from smallest to largest. They are codes, not conversion factors: one
            /// second is 1,000 milliseconds.
            /// </summary>
            MilliSeconds = 1,

            /// <summary>
            /// Seconds = 2 is a position, not a multiplier. A value in seconds becomes milliseconds
            /// by multiplying by 1,000, so 2.5 seconds is 2,500 milliseconds, whereas multiplying
            /// by the enum's numeric value would give 5. Renumbering the members changes the
            /// meaning of any numeric Units value already written out elsewhere.
            /// </summary>
            Seconds = 2,

            /// <summary>
            /// One minute is 60 seconds or 60,000 milliseconds. For example, 90 seconds is 1.5
            /// minutes, which becomes 1 if the result is kept in an integer. Because Seconds is 2
            /// and Minutes is 3, Units.Seconds &lt; Units.Minutes holds, and the same rising order
            /// holds between each neighbouring pair up to Weeks.
            /// </summary>
            Minutes = 3,

            /// <summary>
            /// One hour is 60 minutes, 3,600 seconds or 3,600,000 milliseconds, which still fits in
            /// an int (largest value 2,147,483,647). Converting from a larger unit to a smaller one
            /// multiplies, so hours converted to milliseconds in int arithmetic overflow from 597
            /// hours upward, since 597 × 3,600,000 = 2,149,200,000.
            /// </summary>
            Hours = 4,

            /// <summary>
            /// One day is 24 hours, 1,440 minutes, 86,400 seconds or 86,400,000 milliseconds. 24
            /// days in milliseconds is 2,073,600,000 and still fits in an int, while 25 days is
            /// 2,160,000,000 and does not, so larger day counts need long arithmetic or a TimeSpan.
            /// </summary>
            Days = 5,

            /// <summary>
            /// One week is 7 days, 168 hours, 604,800 seconds or 604,800,000 milliseconds. Three
            /// weeks in milliseconds (1,814,400,000) fits in an int, but four weeks (2,419,200,000)
            /// does not. Weeks is the largest member, so a new, larger unit belongs after it with
            /// the value 7 to keep the rising order intact.
            /// </summary>
            Weeks = 6,
        }
    }
}
