/*
 * Builds health-check results: an overall result, plus per-module results that are initialized,
 * given details, finalized with a status, then gathered into HealthCheckResults.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities.HealthCheck {
    public interface IHealthCheckUtil {
        void InitializeHealthCheckResult();
        void InitializeModuleResult(Modules module, ModuleCategory category);
        /// <summary>
        /// When errorCode is omitted, it is ErrorCode.None, which is 0.
        /// </summary>
        void AddDetailToModuleResult(Modules module, string message, MessageType messageType, ErrorCode errorCode = ErrorCode.None);
        void FinalizeModuleResult(Modules module, ValidationStatus status, string summaryResult);
        HealthCheckResults FinalizeHealthCheckResult();
    }
}
