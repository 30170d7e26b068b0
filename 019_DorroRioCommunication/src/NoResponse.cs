using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// A blank response from the server.
    /// </summary>
    [DataContract]
    public class NoResponse
    {
    }
}
