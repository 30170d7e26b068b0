using System;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.ServiceHealth
{
  /// <summary>
  /// Contains a service message to use when a service is in a degraded state.
  /// </summary>
  public interface IServiceMessage
  {
    /// <summary>
    /// Gets the message to display when a service is in a degraded state.
    /// </summary>
    string Message { get; }

    /// <summary>
    /// Gets the start date and time for a service message.
    /// </summary>
    DateTime? StartTime { get; }

    /// <summary>
    /// Gets the end date and time for a service message.
    /// </summary>
    DateTime? EndTime { get; }

    /// <summary>
    /// Gets the action to display with the message if a service is in a degraded state.
    /// </summary>
    string RecommendedActionMessage { get; }

    /// <summary>
    /// Gets the time for the last update to the Message field.
    /// If this field is null, assume Message has never been updated.
    /// </summary>
    DateTime? LastMessageUpdateTime { get; }

    /// <summary>
    /// Gets the degraded status for services in the environment.
    /// 0 - Do Not Show
    /// 1 - Show Yellow
    /// 2 - Show Orange
    /// 3 - Show Red
    /// </summary>
    int ServiceIssueStatus { get; }
  }
}
