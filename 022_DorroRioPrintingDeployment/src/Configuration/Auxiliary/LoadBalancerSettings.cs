/*
 * Load balancer settings: a set of incoming directories, a listening port, a local-queue flag, a
 * routing bias held at 1 or more, and failover settings read from the FailoverSettings element
 * into PeerWatch. The constructors fill in defaults, so omitted elements keep them.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace DorroRio.Printing.Deployment.Configuration.Auxiliary
{
    public class LoadBalancerSettings
    {
        private double _routingBias;

        public LoadBalancerSettings()
        {
            this.PeerWatch = new PeerWatchSettings();
            this.IncomingDirectories = new HashSet<string>();
            this.RoutingBias = 2.00;
        }
        
        [XmlElement("FailoverSettings")]
        public PeerWatchSettings PeerWatch { get; set; }

        [XmlArray("IncomingDirectories")]
        [XmlArrayItem("Directory")]
        public HashSet<string> IncomingDirectories { get; set; }

        [XmlElement("ListeningPort")]            
        public int ListeningPort { get; set; }
        
        [XmlElement("ForceLocalQueueUsage")]
        public bool ForceLocalQueueUsage { get; set; }

        [XmlElement("RoutingBias")]
        public double RoutingBias
        {
            get { return _routingBias; }
            
            // Values below 1 become 1, so 0.5 is stored as 1 while 2.5 is kept. XmlSerializer
            // assigns through this setter, so values from the file are clamped too.
            set
            {
                if (value < 1)
                {
                    _routingBias = 1;
                }
                else
                {
                    _routingBias = value;
                }
            }
        }
    }

    public class PeerWatchSettings
    {
        [XmlElement("FailoverIntervalInMilliseconds")]
        public int FailoverIntervalInMilliseconds { get; set; }

        /// <summary>
        /// This ListeningPort sits inside FailoverSettings and is separate from the load balancer's
        /// own ListeningPort; it defaults to 41001.
        /// </summary>
        [XmlElement("ListeningPort")]
        public int PeerWatchPort { get; set; }

        public PeerWatchSettings()
        {
            this.FailoverIntervalInMilliseconds = 2000;
            this.PeerWatchPort = 41001;
        }
    }
}
