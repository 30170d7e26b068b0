using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Clinical.ICU.PerformanceUtilities
{
    /// <summary>
    /// Response-time tracking (RTT): a workflow step is declared when it starts (its record id is
    /// the RTT descriptor, its detail the extra information joined with '|') and finished when it
    /// ends; until then its detail can be updated. A finished step is written to the trace
    /// listeners with its duration.
    /// </summary>
    public class PerformanceManager
    {
        private static readonly PerformanceManager _instance = new PerformanceManager();
        private readonly Dictionary<string, WorkflowEvent> _steps = new Dictionary<string, WorkflowEvent>();

        public static PerformanceManager Instance
        {
            get { return _instance; }
        }

        public void DeclareWorkflowStep(string id, string rttDescriptor, string[] information)
        {
            lock (_steps)
            {
                _steps[id ?? string.Empty] = new WorkflowEvent
                {
                    WorkflowStepRecord = new WorkflowStepRecord { RecordId = rttDescriptor },
                    WorkflowStepDeclareDetail = information == null ? string.Empty : string.Join("|", information),
                    Timer = Stopwatch.StartNew()
                };
            }
        }

        /// <summary>
        /// Lets the caller change the active step of an id (the action gets null when there is none).
        /// </summary>
        public void UpdateActiveWorkflowEvent(string id, Action<WorkflowEvent> update)
        {
            lock (_steps)
            {
                WorkflowEvent step;
                _steps.TryGetValue(id ?? string.Empty, out step);
                update(step);
            }
        }

        public void FinishWorkflowStep(string id)
        {
            WorkflowEvent step;
            lock (_steps)
            {
                if (!_steps.TryGetValue(id ?? string.Empty, out step))
                    return;
                step.IsCompleted = true;
                step.Timer.Stop();
                _steps.Remove(id ?? string.Empty);
            }
            Trace.WriteLine(string.Format("RTT|{0}|{1}|{2}|{3}", step.WorkflowStepRecord.RecordId, id, step.Timer.ElapsedMilliseconds, step.WorkflowStepDeclareDetail), "Performance");
        }
    }

    public class WorkflowEvent
    {
        public WorkflowStepRecord WorkflowStepRecord { get; set; }
        public string WorkflowStepDeclareDetail { get; set; }
        public bool IsCompleted { get; set; }
        internal Stopwatch Timer { get; set; }
    }

    public class WorkflowStepRecord
    {
        public string RecordId { get; set; }
    }
}
