using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// The values are numbered explicitly and 7 is skipped, so a stored or exchanged number keeps
    /// its meaning only if existing values stay as they are.
    /// </summary>
    public enum View {
        Null = 0,
        Monitor = 1,
        NurseStation = 2,
        WatchList = 3,
        Hyperspace = 4,
        UnitMap = 5,
        RoomDisplay = 6,
        WarpDriveHyperspace = 8,
        Hyperdrive = 9,
        SlingshotHyperdrive = 10,
        Agent,
        Bedside,
        Canvas,
        CentralMonitoring,
        Dashboard,
        Gui,
        Hannah,
        Launcher,
        ObservationDisplay,
        ObservationMonitoring,
        Patient,
        PatientGroup,
        PatientList,
        Watchlist
    }

    /// <summary>
    /// Night is zero, so a default or unset Theme reads as Night.
    /// </summary>
    public enum Theme {
        Night = 0,
        Day = 1
    }

    /// <summary>
    /// Uninitialized is zero, so a default state reads as Uninitialized.
    /// </summary>
    public enum ProcessManagerState {
        Uninitialized = 0,
        Initialized = 1,
        Connected = 2,
        Disconnected = 3
    }

    public enum WindowOrientation {
        Landscape = 0,
        Portrait = 1
    }

    public enum RoundDirection {
        Up = 0,
        Down = 1,
        Nearest = 2
    }

    /// <summary>
    /// The numbers are not contiguous; they must stay exactly as listed, since each name is tied to
    /// its number.
    /// </summary>
    public enum EpicApplication {
        Database = 1,
        AmbulatoryEMR = 2,
        ADT = 3,
        ApplCore = 4,
        Scheduling = 5,
        Foundations = 6,
        Registration = 7,
        ProfessionalBilling = 8,
        ManagedCare = 9,
        PublicLab = 11,
        ClinicLab = 12,
        Interfaces = 13,
        Release = 14,
        MasterPatientIndex = 15,
        EpicWeb = 16,
        EnterpriseReporting = 17,
        NurseTriage = 18,
        HomeHealth = 19,
        CallManagement = 20,
        Referrals = 21,
        Credentialing = 22,
        Remittance = 23,
        PatientPortal = 24,
        UserPortal = 25,
        InpatientEMR = 26,
        Surgery = 28,
        AccountsPayableClaims = 29,
        CaseManagement = 30,
        AccountsPayable = 31,
        CapitationReceiptAndReconciliation = 32,
        CapitationPayment = 33,
        AffiliatePortal = 34,
        HospitalBilling = 35,
        Outreach = 36,
        SmartDesk = 37,
        HealthInformationManagement = 38,
        ElectronicClaims = 39,
        InpatientPharmacy = 43,
        Emergency = 44,
        PremiumBilling = 45,
        Radiology = 47,
        ContractManagement = 49,
        Oncology = 51,
        Cardiology = 52,
        Obstetrics = 53,
        EMFI = 54,
        ChargeRouter = 55,
        ThirdPartyProducts = 56,
        Interconnect = 57,
        EMPI = 58,
        ChartSync = 59,
        ChargeHoming = 60,
        CommunityPatientPortal = 61,
        CrossDeploymentAccess = 62,
        EnterpriseBilling = 64,
        IntensiveCare = 65,
        InternationalModules = 66,
        ReportingWorkbench = 71,
        CareEverywhere = 72,
        ManagedCareInterfaces = 73,
        ProcedureEntryAndReview = 74,
        PatientTracking = 77,
        Kiosk = 78,
        MobileChargeCapture = 79,
        MobileMeds = 80,
        Ophthalmology = 81,
        Transplant = 82,
        Anesthesia = 83,
        CareElsewhere = 85,
        PerProviderLicensing = 86,
        DataCourier = 87,
        Archiving = 88,
        Hospice = 89,
        MobileEMR = 90,
        TabletEMR = 91,
        Dental = 94,
        PatientPortalHospital = 96,
        EPCS = 97,
        Orthopedics = 99,
        Wound = 100,
        Analytics = 101,
        Research = 102,
        Infertility = 104,
        PopulationHealth = 106,
        UrgentCare = 107,
        ConnectToEpic = 110,
        InfectionControl = 111,
        DataWarehouse = 112,
        Gastroenterology = 113,
        ClinicalCaseManagement = 114,
        PatientAdministrativeSystem = 115,
        PersonalDemographicsService = 116,
        AdvancedDeviceIntegration = 117,
        AdvancedDeviceIntegrationRegulated = 118,
        LongTermCare = 123,
        Nephrology = 124,
        SocialCare = 126,
        Genetics = 128,
        Rehab = 131,
        BehavioralHealth = 147,
        PatientPortalCompanion = 149,
        UnifiedCommunications = 152,
        Campaigns = 153,
        Genomics = 155,
        BMT = 156,
        OccupationalHealth = 157,
        PayerConnect = 161,
        EUME = 163,
        ICUMonitor,
        IpViewer
    }

    /// <summary>
    /// Value 1 is skipped; None is zero, so a default flag reads as no flag.
    /// </summary>
    public enum FlagType {
        None = 0,
        Abnormal = 2,
        Critical = 3,
        AbnormalLow = 4,
        AbnormalHigh = 5,
        CriticalLow = 6,
        CriticalHigh = 7,
        L,
        LL,
        NONE
    }

    /// <summary>
    /// None is zero and distinct from AlwaysAllow, so a default value means no mode was chosen.
    /// </summary>
    public enum MultiSessionMode {
        None = 0,
        PromptToAllow = 1,
        AlwaysAllow = 2,
        AlwaysPrevent = 3
    }

    public enum VideoSoundDeviceType {
        Camera = 1,
        Speaker = 2,
        Bedside,
        LocalPreferred,
        Option1,
        PhysicalPreferred
    }

    /// <summary>
    /// CameraOrSpeaker is 3, the sum of CameraOnly 1 and SpeakerOnly 2, although the enum is not
    /// marked as flags.
    /// </summary>
    public enum VideoSoundDestinations {
        CameraOnly = 1,
        SpeakerOnly = 2,
        CameraOrSpeaker = 3,
        Bedside,
        Both,
        LocalOnly,
        Speaker,
        VideoOnly,
        VideoOrLocal
    }

    /// <summary>
    /// AlwaysAllow is zero, so a default value allows the switch.
    /// </summary>
    public enum PreventPatientViewSwitchOnOpenMethod {
        AlwaysAllow = 0,
        NeverAllow = 1,
        AllowWhenOpenedFromEpicMonitor = 2
    }

    /// <summary>
    /// Defines user preference names for cross-session settings.
    /// </summary>
    public enum UserPreference {

        /// <summary>
        /// The IO default view is results.  If the value exists and is set to true, the default IO view will be graph.
        /// </summary>
        IODefaultViewIsGraph = 0,

        /// <summary>
        /// The order and width of the columns of the patient list.
        /// If unset, list isn't initialized yet from user preference or just default.
        /// </summary>
        PatientListColumnWidths = 1
    }

    public enum GraphVisualizationMode {
        Line = 1,
        Scatter = 2,
        Differential = 3,
        LineWithoutIcon = 4,
        Bar,
        Sparkline
    }

    /// <summary>
    /// Defines local session preference names
    /// </summary>
    public enum LocalSessionPreference {
        /// <summary>
        /// The order chosen by the user, via column clicking, by the patient list for sorting purposes.
        /// </summary>
        TableSortOrder = 0,

        /// <summary>
        /// Video volume is the loudness of the video call to the monitor user
        /// </summary>
        VideoVolume = 1,

        /// <summary>
        /// Video Transmission Volume is the loudness of the bedside audio being sent to the clinician
        /// </summary>
        VideoTransmissionVolume = 2
    }

    /// <summary>
    /// None is 4 rather than zero, so a default LoginMechanism reads as RFID.
    /// </summary>
    public enum LoginMechanism {
        RFID = 0,
        RTLS = 1,
        Hyperspace = 2,
        LaunchedFromHyperspace = 3,
        None = 4,
        Hyperdrive = 5,
        BackgroundMode,
        Basic,
        ButtonLogin,
        GridSecureTokenLogin,
        InAppTokenLogin,
        Integration,
        Internal,
        LDAP,
        NoUserContextClinical,
        NoUserContextNonClinical,
        NotLoggedIn,
        Proximity,
        Room
    }

    /// <summary>
    /// Starts at 1, so a default IconMode of zero matches no named value.
    /// </summary>
    public enum IconMode {
        Dark = 1,
        Light = 2,
        Theme = 3,
        NoInvert
    }

    public enum PermanentSidebarType {
        RadarSidebar = 1
    }

    public enum PatientListType {
        Null = 0,
        MyList = 1,
        MyLists = MyList,
        SystemList = 2,
        None,
        User
    }

    /// <summary>
    /// Dynamic is 4 and sits after the fixed sizes, so comparisons by number do not order it as a
    /// size.
    /// </summary>
    public enum PatientListFontSizeCategory {
        Small = 1,
        Medium = 2,
        Large = 3,
        Dynamic = 4
    }

    public static class MonitorLicenses {
        /// <summary>
        /// Kept as one string; the text is compared as it stands and should not be split or
        /// reformatted.
        /// </summary>
        public const string Waveforms = "118:D";
    }

    /// <summary>
    /// Whether the capture utility records the window, plays a recording back, or overrides the
    /// live layout with a captured one.
    /// </summary>
    public enum CaptureModeType {
        Disabled,
        Record,
        Playback,
        OverRide
    }

    /// <summary>
    /// Row density of the patient list: Low/Medium/High/ExtremeHigh follow the number of rows
    /// shown; Normal/Roomy/Cozy/Compact are the densities a user picks.
    /// </summary>
    public enum DisplayDensityCategory {
        Low,
        Medium,
        High,
        ExtremeHigh,
        Normal,
        Roomy,
        Cozy,
        Compact
    }

    /// <summary>
    /// Standard is zero, so a default value is the standard mode.
    /// </summary>
    public enum WorkStationPerformanceMode {
        Standard = 0,
        Normal = Standard,
        Light = 1,
        AvoidGraphicsDataVirtualization,
        Fast,
        MaximPerf
    }
}
