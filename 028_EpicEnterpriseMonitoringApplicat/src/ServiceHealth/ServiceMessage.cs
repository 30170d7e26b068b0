/*
 * Holds a service message with its display window, recommended action, last update time and issue
 * status; ServiceExtensions evaluates the window.
 */
using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
    internal class ServiceMessage : IServiceMessage
    {
        public String Message { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public String RecommendedActionMessage { get; set; }
        public DateTime? LastMessageUpdateTime { get; set; }
        public Int32 ServiceIssueStatus { get; set; }

        internal ServiceMessage(String message, String recommendedActionMessage, DateTime? startTime, DateTime? endTime, DateTime? lastMessageUpdateTime, Int32 serviceIssueStatus)
        {
            Message = message;
            StartTime = startTime;
            EndTime = endTime;
            RecommendedActionMessage = recommendedActionMessage;
            LastMessageUpdateTime = lastMessageUpdateTime;
            ServiceIssueStatus = serviceIssueStatus;
        }

        /// <summary>
        /// Equality looks only at the message, recommended action and window; LastMessageUpdateTime
        /// and ServiceIssueStatus are ignored.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            ServiceMessage other = obj as ServiceMessage;
            return other != null &&
                Message == other.Message &&
                StartTime == other.StartTime &&
                EndTime == other.EndTime &&
                RecommendedActionMessage == other.RecommendedActionMessage;
        }

        /// <summary>
        /// The hash uses a subset of the fields Equals compares, so equal messages still hash
        /// alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return HashCode.Create(Message, StartTime, EndTime);
        }
    }
}
