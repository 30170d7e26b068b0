/*
 * Carries what is logged when a workflow ends: its ID and workflow string, RTT data, client and
 * server times, globals, details and an end choice.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    public class WorkflowLogRequest
    {
        public string ID { get; set; }
        public string Workflow { get; set; }
        public string[] RTTAdditionalInformation { get; set; }
        /// <summary>
        /// Defaults to empty rather than null.
        /// </summary>
        public string RTTDescriptor { get; set; } = string.Empty;
        public double ClientExecutionTime { get; set; }
        public double ServerExecutionTime { get; set; }
        public long Globals { get; set; }
        public string Details { get; set; }
        public EndWorkflowLogChoices EndWorkflowChoice { get; set; }
    }
}
