/*
 * Health-check module identifiers, numbered in steps of ten inside a 1000s block and a 2000s
 * block.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    public enum Modules {
        None = 0,

        ECFConnection = 1000,
        VersionCheck = 1010,
        AppCoreInitialization = 1020,

        DashboardGeneral = 2000,
        NurseStationGeneral = 2010,
        WatchListGeneral = 2020,
        UnitMapGeneral = 2030,
        RoomDisplayGeneral = 2040,
        BedsideGeneral = 2050,
        /// <summary>
        /// Without an explicit value, this becomes 2051, one past BedsideGeneral.
        /// </summary>
        EpicWorkstation
    }
}
