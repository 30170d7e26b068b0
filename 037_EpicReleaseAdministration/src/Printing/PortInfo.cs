namespace Epic.Release.Administration.Printing
{
    /// <summary>
    /// A structure for data corresponding to network ports installed on the system.
    /// </summary>
    public class PortInfo
    {
        /// <summary>
        /// The name of the printer associated with this port.
        /// </summary>
        public string Printer { get; set; }

        /// <summary>
        /// The canonical name of the port.
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// The hostname of the connected device.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// The IP address of the connected device.
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// The protocol (e.g. 'LPR', 'WSD').
        /// </summary>
        public string Protocol { get; set; }

        /// <summary>
        /// The TCP port number.
        /// </summary>
        public int TcpPort { get; set; }

        /// <summary>
        /// The LPR queue name
        /// </summary>
        public string LprQueue { get; set; }
    }
}
