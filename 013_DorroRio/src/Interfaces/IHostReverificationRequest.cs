namespace DorroRio.Interfaces
{
    /// <summary>
    /// The handshake a host hands with a login or setup request so the server can verify the host
    /// again (carried by the communication requests; the host program supplies it).
    /// </summary>
    public interface IHostReverificationRequest
    {
    }
}
