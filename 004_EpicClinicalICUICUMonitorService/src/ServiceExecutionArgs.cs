using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Everything one ServiceLayer.ExecuteCommand call needs: the command, the ready request (or
    /// the parameters and values to build it from), the screen it is for, and whether the answer
    /// is kept as a service object to merge later answers into.
    /// </summary>
    public class ServiceExecutionArgs
    {
        public string Identifier { get; set; }
        public string CaptureIdentifier { get; set; }
        public object RequestObject { get; set; }
        public string Parameters { get; set; }
        public object[] Values { get; set; }
        public string ScreenIdentifier { get; set; } = string.Empty;
        public string Environment { get; set; } = string.Empty;
        public string Patient { get; set; }
        public string Key { get; set; }
        public string ServiceObjectKey { get; set; }
        public bool MaintainServiceObject { get; set; }
        public bool SuppressErrorReporting { get; set; } = true;
        public int WorkflowID { get; set; } = -1;
        public WorkflowType WorkflowType { get; set; }
    }

    /// <summary>
    /// A command run from a work queue (the audit trail's), so its caller does not wait on it.
    /// </summary>
    public class CommandExecutionWorkUnit : IWorkQueueProcessorWorkUnit
    {
        public ServiceExecutionArgs CommandArguments { get; set; }
        public string WorkflowContext { get; set; }

        public void ProcessUnit(System.Threading.CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            ServiceLayer.Instance.ExecuteCommand(CommandArguments);
        }
    }
}
