using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    /// <summary>
    /// Dynamic client operator for OAuth2 dynamic clients
    /// </summary>
    /// <typeparam name="T">Dynamic client</typeparam>
    public interface IOAuth2DynamicClientOperator<T> where T : DynamicClient
    {
        /// <summary>
        /// Gets the OAuth2 dynamic clients using the given filter
        /// </summary>
        /// <param name="filter">Filter of the dynamic clients to view</param>
        /// <param name="registrationActionInput">Registration action input to connect to an ECF</param>
        /// <returns>A list of the dynamic clients</returns>
        IGetDynamicClientsResponse<T> GetDynamicClients(string filter, IOAuth2RegistrationActionInput registrationActionInput);

        /// <summary>
        /// Revokes the list of OAuth2 dynamic clients by setting them to revoked in the database
        /// </summary>
        /// <param name="clientIds">List of client ids to revoke</param>
        /// <param name="registrationActionInput">Registration action input to connect to an ECF</param>
        /// <returns>Returns a revoke dynamic client response</returns>
        RevokeDynamicClientsResponse RevokeDynamicClients(List<string> clientIds, IOAuth2RegistrationActionInput registrationActionInput);
    }
}
