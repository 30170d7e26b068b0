namespace Epic.EnterpriseServices.Deployment
{
    /// <summary>
    /// The host name and port of an environment's server, as the net config names them.
    /// </summary>
    public class HostnameAndPort
    {
        public string Hostname { get; set; }

        public int Port { get; set; }
    }
}
