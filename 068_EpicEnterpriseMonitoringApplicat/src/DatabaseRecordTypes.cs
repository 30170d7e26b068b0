/*
 * Two record kinds with implicit values: Released is 0 and Model is 1.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    public enum DatabaseRecordTypes
    {
        Released,

        Model
    }
}
