using System.Runtime.Serialization;

// ReSharper disable once CheckNamespace
namespace DorroRio.Communication
{
    /// <summary>
    /// Has no members and serializes as an empty data contract.
    /// </summary>
    [DataContract]
    public class NoResponse
    {
        /// <summary>
        /// Creates a NoResponse object.
        /// </summary>
        public NoResponse() { }
    }
}
