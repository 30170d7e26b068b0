/*
 * Status of one service on one environment resource, as built by ServiceHealthStatus; times are
 * preformatted strings and the severity number comes from the latest summary score record.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth.DataModels
{
    public class ServiceHealthServiceEnvironmentDetails
    {
        public string EnvironmentName { get; set; }
        public string EnvironmentMessage { get; set; }
        public string EnvironmentRecommendedMessage { get; set; }
        public string EnvironmentMessageLastUpdateTime { get; set; }
        public string EnvironmentMessageExpirationTime { get; set; }
        /// <summary>
        /// Stays 1 unless a service message supplies its own status.
        /// </summary>
        public int EnvironmentIssueStatus { get; set; }
        public string EnvironmentSeverityColor { get; set; }
        public int EnvironmentSeverityNumber { get; set; }
        public int EnvironmentTypeTagID { get; set; }
        public bool EnvironmentMessageDataUpdated { get; set; }
        public string EnvironmentTypeTagName { get; set; }
    }
}
