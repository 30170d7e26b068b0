namespace DorroRio.Printing.Distributed.DistributedActions
{
    /// <summary>
    /// Defines the configuration of the BCA client registration operation.
    /// </summary>
    public interface IBcaClientRegistrationProviderModel
    {
        /// <summary>
        /// The interconnect base URL, for example http://localhost:27555/interconnect.
        /// </summary>
        string InterconnectBaseUrl { get; }

        /// <summary>
        /// The location of the registration executable.
        /// </summary>
        string RegisterClientPath { get; }
    }
}
