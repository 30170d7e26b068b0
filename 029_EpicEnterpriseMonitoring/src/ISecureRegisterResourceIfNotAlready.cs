/*
 * Internal contract that registers a data filer URL with a data filer service unless it is already
 * registered.
 */
namespace Epic.EnterpriseMonitoring
{
    internal interface ISecureRegisterResourceIfNotAlready
    {
        void RegisterIfNotAlready(string dataFilerUrl, IDataFilerService dataFilerService);
    }
}
