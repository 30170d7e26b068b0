using System.Collections.Generic;

namespace DorroRio.FeatureTracking
{
  /// <summary>
  /// Receives the feature uses Tracker logs. The program hosting the tracking registers one with
  /// Tracker.RegisterHandler.
  /// </summary>
  public interface ITrackerHandler
  {
    /// <summary>
    /// Called once, when the handler is registered.
    /// </summary>
    void Initialize();

    /// <summary>
    /// Logs uses of a feature by a user, with the targets of each summary level.
    /// </summary>
    void LogUse(string featureId, string userId, Dictionary<string, List<string>> summaryLevelInfo, int usageCount);
  }
}
