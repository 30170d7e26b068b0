/*
 * A WCF data contract carrying queue metrics as doubles: the overall and per-priority depths, the
 * inbound and processed message rates, and the estimated minutes to clear the queue. All seven are
 * data members, so each one travels in service messages.
 */
namespace Epic.EnterpriseMonitoring.ApplicationData
{
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "urn:epicsystems-com:EnterpriseMonitoring.2007-04.Services")]
    public class QueueStatusMetrics
    {
        [DataMember]
        public double HighPriorityQueueDepth { get; set; }

        [DataMember]
        public double LowPriorityQueueDepth { get; set; }

        [DataMember]
        public double MinsToClearQ { get; set; }

        [DataMember]
        public double MsgsInPerMin { get; set; }

        [DataMember]
        public double MsgsProcessedPerMin { get; set; }

        [DataMember]
        public double MsgsProcessedPerMinWhenWorking { get; set; }

        [DataMember]
        public double QueueDepth { get; set; }
    }
}
