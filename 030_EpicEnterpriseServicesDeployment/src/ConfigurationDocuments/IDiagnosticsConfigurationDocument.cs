/*
 * Declares a reader for the trace files directory setting.
 */
namespace Epic.EnterpriseServices.Deployment.ConfigurationDocuments
{
    internal interface IDiagnosticsConfigurationDocument
    {
        string ReadTraceFilesDirectory();
    }
}
