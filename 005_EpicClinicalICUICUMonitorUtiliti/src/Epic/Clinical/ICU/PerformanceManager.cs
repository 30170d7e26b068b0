using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Clinical.ICU.PerformanceUtilities
{
    /// <summary>
    /// Response-time tracking (RTT): a workflow step is declared when it starts and finished when
    /// it ends; the finished step, with its descriptor, extra information and duration, is written
    /// to the trace listeners.
    /// </summary>
    public class PerformanceManager
    {
        private class WorkflowStep
        {
            public string Descriptor;
            public string[] Information;
            public Stopwatch Timer;
        }

        private static readonly PerformanceManager _instance = new PerformanceManager();
        private readonly Dictionary<string, WorkflowStep> _steps = new Dictionary<string, WorkflowStep>();

        public static PerformanceManager Instance
        {
            get { return _instance; }
        }

        public void DeclareWorkflowStep(string id, string rttDescriptor, string[] information)
        {
            lock (_steps)
            {
                _steps[id] = new WorkflowStep { Descriptor = rttDescriptor, Information = information, Timer = Stopwatch.StartNew() };
            }
        }

        public void FinishWorkflowStep(string id)
        {
            WorkflowStep step;
            lock (_steps)
            {
                if (id == null || !_steps.TryGetValue(id, out step))
                    return;
                _steps.Remove(id);
            }
            step.Timer.Stop();
            Trace.WriteLine(string.Format("RTT|{0}|{1}|{2}|{3}", step.Descriptor, id, step.Timer.ElapsedMilliseconds,
                step.Information == null ? string.Empty : string.Join("^", step.Information)), "Performance");
        }
    }
}
