/*
 * Carries a request to activate a workflow by ID, with RTT data and whether an existing workflow
 * may continue.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    public class SetActiveWorkflowRequest
    {
        public string ID { get; set; }
        public string Workflow { get; set; }
        public string[] RTTAdditionalInformation { get; set; }
        public string RTTDescriptor { get; set; } = string.Empty;
        public bool AllowContinueOfExistingWorkflow { get; set; }
    }
}
