using System;
using System.Runtime.Serialization;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
    /// <summary>
    /// Object contained in responses from the Set Redirector HS Web Api
    /// </summary>
    [Serializable]
    [DataContract]
    public class SetRedirectorResponse
    {
    }
}
