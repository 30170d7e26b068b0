/*
 * Where a value comes from: Database, DataProvider or UI, numbered 1 to 3. Later members run on
 * one by one up to 16, so they are not bit flags and cannot be combined.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum ValueLocation
    {
        Database = 1,

        DataProvider = 2,

        UI = 3,
        // Members its callers in other versions use.
        RightAligned = 4,
        LeftAligned = 5,
        Import = 6,
        Remote = 7,
        Local = 8,
        Utc = 9,
        artificial = 10,
        natural = 11,
        External = 12,
        Internal = 13,
        Client = 14,
        Server = 15,
        Datapoint = 16
    }
}
