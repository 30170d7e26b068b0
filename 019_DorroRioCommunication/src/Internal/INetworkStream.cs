/*
 * Marker interface that adds no members to IGenericNetworkStream.
 */
namespace DorroRio.Communication.Internal
{
    internal interface INetworkStream : IGenericNetworkStream
    {
    }
}
