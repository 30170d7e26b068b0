namespace Epic.EnterpriseMonitoring
{
    /// <summary>
    /// Where a machine keeps its registration data for a Data Filer, and the writing of its
    /// registration key (see <see cref="DataFilerRegistrationHelper"/>).
    /// </summary>
    public interface IDataFilerRegistrationHelper
    {
        /// <summary>Resolves the registration directory for a given Data Filer URL.</summary>
        string GetRegistrationDirectory(string rawUrl);

        /// <summary>Writes the registration key for the Data Filer unless the stored one is the same.</summary>
        bool WriteRegistrationKeyIfChanged(string rawUrl, string registrationKey);
    }
}
