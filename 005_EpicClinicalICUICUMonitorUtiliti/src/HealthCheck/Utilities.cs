using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck
{
    /// <summary>
    /// Collects the results of one health check: per module its category, detail messages and
    /// final status and summary.
    /// </summary>
    public class Utilities : IHealthCheckUtil
    {
        private static readonly Utilities _instance = new Utilities();
        private readonly object _lock = new object();
        private HealthCheckResults _results;

        public static Utilities Instance
        {
            get { return _instance; }
        }

        public void InitializeHealthCheckResult()
        {
            lock (_lock)
                _results = new HealthCheckResults();
        }

        public void InitializeModuleResult(Modules module, ModuleCategory category)
        {
            lock (_lock)
            {
                if (_results == null)
                    _results = new HealthCheckResults();
                _results.Modules[module] = new HealthCheckModuleResult { Module = module, Category = category };
            }
        }

        /// <summary>
        /// Details for a module that was not initialized (no health check running) are dropped.
        /// </summary>
        public void AddDetailToModuleResult(Modules module, string message, MessageType messageType, ErrorCode errorCode = ErrorCode.None)
        {
            lock (_lock)
            {
                HealthCheckModuleResult result;
                if (_results != null && _results.Modules.TryGetValue(module, out result))
                    result.Details.Add(new HealthCheckDetail { Message = message, MessageType = messageType, ErrorCode = errorCode });
            }
        }

        public void FinalizeModuleResult(Modules module, ValidationStatus status, string summaryResult)
        {
            lock (_lock)
            {
                HealthCheckModuleResult result;
                if (_results != null && _results.Modules.TryGetValue(module, out result))
                {
                    result.Status = status;
                    result.Summary = summaryResult;
                }
            }
        }

        public HealthCheckResults FinalizeHealthCheckResult()
        {
            lock (_lock)
            {
                HealthCheckResults results = _results;
                _results = null;
                return results;
            }
        }
    }

    public class HealthCheckResults
    {
        public Dictionary<Modules, HealthCheckModuleResult> Modules { get; } = new Dictionary<Modules, HealthCheckModuleResult>();
    }

    public class HealthCheckModuleResult
    {
        public Modules Module { get; set; }
        public ModuleCategory Category { get; set; }
        public ValidationStatus Status { get; set; }
        public string Summary { get; set; }
        public List<HealthCheckDetail> Details { get; } = new List<HealthCheckDetail>();
    }

    public class HealthCheckDetail
    {
        public string Message { get; set; }
        public MessageType MessageType { get; set; }
        public ErrorCode ErrorCode { get; set; }
    }
}
