/*
 * Numeric health-check error codes, with None as 0 for no error. The rest are grouped in blocks of
 * twenty starting at 36000, and each block's first code is set explicitly.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    public enum ErrorCode {

        // No Error
        None = 0,

        // 36000 - ECF Connection Module
        AppConnectionConfigInWrongLocation = 36000,
        /// <summary>
        /// The codes in this block count up by one from 36000, so CouldNotFindAppLauncher is 36006.
        /// </summary>
        CouldNotFindAppConnectionConfig = 36001,
        ErrorLoadingAppConnectionConfig = 36002,
        EnvironmentPaused = 36003,
        EnvironmentUnavailable = 36004,
        UnableToConnectToEnvironment = 36005,
        CouldNotFindAppLauncher = 36006,

        // 36020 - Version Check
        ClientServerVersionCompatibilityError = 36020,

        // 36040 - Epic Monitor Initialization
        ServerErrorOnInitialization = 36040,
        UnknownFailureOnInitialization = 36041,
        UnableToCreateApplicationSession = 36042,
        ServerWarningOnInitialization = 36043,

        // 36060
        NoPatientListConfigured = 36060,

        // 36080
        NoPatientListOrIndexCardConfigured = 36080,

        // 36100
        NoDashboardViewConfigured = 36100,

        // 36120
        NoUnitMapConfigured = 36120,

        // 36140
        UncertainBedsideConfiguration = 36140,
        MissingBedsideConfiguration = 36141,
        /// <summary>
        /// This has no explicit value, so it takes 36142, one past MissingBedsideConfiguration. The
        /// next three follow as 36143, 36144 and 36145, so a member inserted above them renumbers
        /// them.
        /// </summary>
        EpicWorkstationConnectionFileLoadError,
        EpicWorkstationConnectionFileNotFound,
        EpicWorkstationCustomAppConnectionFileLocationInvalid,
        EpicWorkstationEnvironmentConnectionInfoNotFound
    }
}
