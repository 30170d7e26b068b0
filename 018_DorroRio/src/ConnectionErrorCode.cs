/*
 * Names numeric connection outcome codes, whose values are sparse with gaps between them.
 */
namespace DorroRio.Communication.Interop;

internal enum ConnectionErrorCode
{
    NoError = 0,
    MissingParams = 1,
    ConnectionFailed = 2,
    MissingStep = 3,
    ConnectionLost = 4,
    NotConnected = 7,
    MError = 15,
    NotSupported = 22
}
