using System.Diagnostics;
using System.Management.Automation;

namespace Epic.Release.Diagnostics.Commands
{
    /// <summary>
    /// The parameters naming a performance counter category and its counters, shared by the counter
    /// cmdlets. Each record builds the configuration, and the derived command works on it through a
    /// manager whose messages the cmdlet writes.
    /// </summary>
    public abstract class CounterCommandBase : PSCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)]
        [ValidateNotNullOrEmpty]
        public string Name { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string HelpText { get; set; }

        [Parameter]
        public PerformanceCounterCategoryType CategoryType { get; set; } = PerformanceCounterCategoryType.SingleInstance;

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [PerformanceCounterConfiguration]
        public PerformanceCounterConfiguration[] Counter { get; set; }

        protected PerformanceCounterCategoryConfiguration Configuration { get; private set; }

        protected override void ProcessRecord()
        {
            Configuration = new PerformanceCounterCategoryConfiguration(Name, HelpText, CategoryType, Counter);
            PerformanceCounterCategoryManager manager = new PerformanceCounterCategoryManager(Configuration);

            using (CmdletObserver observer = new CmdletObserver(this, manager))
            {
                ProcessConfiguration(manager, observer);
            }
        }

        protected abstract void ProcessConfiguration(PerformanceCounterCategoryManager manager, CmdletObserver observer);
    }
}
