/*
 * Builds DataFilerAmbassador instances and hands them back only as IDataFilerAmbassador; shorter
 * overloads rely on the constructor chain, which defaults filing mode to SyncOnly and the timeout
 * to 60 seconds.
 */
using Epic.EnterpriseMonitoring;

namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Factory class to create DataFilerAmbassador objects
    /// </summary>
    public class DataFilerAmbassadorFactory : IDataFilerAmbassadorFactory
    {
        public IDataFilerAmbassador CreateAmbassador(
            string dataFilerUrl)
        {
            return new DataFilerAmbassador(dataFilerUrl);
        }

        public IDataFilerAmbassador CreateAmbassador(
            string dataFilerUrl,
            DataFilingMode filingMode)
        {
            return new DataFilerAmbassador(dataFilerUrl, filingMode);
        }

        public IDataFilerAmbassador CreateAmbassador(
            string dataFilerUrl,
            DataFilingMode filingMode,
            int timeoutSeconds)
        {
            // A null or empty URL is logged to the event log and throws ArgumentNullException.
            return new DataFilerAmbassador(dataFilerUrl, filingMode, timeoutSeconds);
        }
    }
}
