namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Constructs DataFilerAmbassador instances, which are used
    /// to authenticate and communicate with Data Filer instances.
    /// See also the <see cref="IDataFilerService"/> class.
    /// </summary>
    public class DataFilerAmbassadorFactory : IDataFilerAmbassadorFactory
    {
        /// <inheritdoc />
        public IDataFilerAmbassador CreateAmbassador(string dataFilerUrl)
        {
            // Each overload passes its arguments straight to the matching DataFilerAmbassador
            // constructor; any default filing mode or timeout comes from that constructor, not
            // from this factory.
            return new DataFilerAmbassador(dataFilerUrl);
        }

        /// <inheritdoc />
        public IDataFilerAmbassador CreateAmbassador(string dataFilerUrl, DataFilingMode filingMode)
        {
            return new DataFilerAmbassador(dataFilerUrl, filingMode);
        }

        /// <inheritdoc />
        public IDataFilerAmbassador CreateAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds)
        {
            return new DataFilerAmbassador(dataFilerUrl, filingMode, timeoutSeconds);
        }
    }
}
