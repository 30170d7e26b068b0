/*
 * Empty data contract used as the log command's response type.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.LogPasswordExpirationError
{
    [DataContract]
    class LogPasswordExpirationErrorResponse
    {

    }
}
