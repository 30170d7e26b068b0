// Written from the callers in DorroRio.Communication (parts 017/019), which use it and which no part defined.
namespace DorroRio.Interfaces
{
    /// <summary>The host's reverification handshake passed through with token validation requests.</summary>
    public interface IHostReverificationRequest
    {
    }
}
