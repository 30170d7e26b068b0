/*
 * Assembly-internal serializable exception that carries only a message string.
 */
using System;

namespace Epic.Release.Distributed.WebRequests;

[Serializable]
internal class NetworkUnavailableException : Exception
{
    public NetworkUnavailableException(string message) : base(message)
    {
    }
}
