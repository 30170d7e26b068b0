using System.Collections.Generic;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.DynamicClients
{
    /// <summary>
    /// The response object for getting multiple dynamic clients
    /// </summary>
    /// <typeparam name="T">A dynamic client</typeparam>
    public interface IGetDynamicClientsResponse<T> where T : DynamicClient
    {
        /// <summary>
        /// The list of OAuth2 dynamic clients
        /// </summary>
        List<T> Clients { get; }

        /// <summary>
        /// Indicates whether or not the maximum number of results was hit
        /// </summary>
        bool ReachedMax { get; set; }
    }
}
