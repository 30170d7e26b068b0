using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace DorroRio.FeatureTracking
{
  /// <summary>
  /// The static Tracker.  It provides the connection between callers and the implementing ITrackerHandler.
  /// </summary>
  public static class Tracker
  {
    #region Properties

    /// <summary>
    /// This holds at most one handler. Once it is set, it is never replaced.
    /// </summary>
    private static ITrackerHandler TrackerHandler { get; set; }

    private static object s_handlerLock = new object();

    #endregion

    /// <summary>
    /// Registers an ITrackerHandler to be used to be used to handle tracker log events.  Should only be called once by whatever
    /// project is hosting/implementing an ITrackerHandler.  That project needs to be linked in, instantiate a handler if necessary,
    /// then provide it to this method.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static void RegisterHandler(ITrackerHandler handler)
    {
      // A null handler is ignored silently rather than rejected.
      if (handler == null)
      {
        return;
      }

      // The lock makes the check and the assignment atomic, so two threads calling at once cannot
      // both register.
      lock (s_handlerLock)
      {
        if (TrackerHandler != null)
        {
          // Already registered a tracker handler, and we do not allow multiple handlers, so ignore this request.
          return;
        }

        // The handler is initialized before it is published. LogUse calls therefore never reach an
        // uninitialized handler, and if Initialize throws, nothing is registered.
        handler.Initialize();

        TrackerHandler = handler;
      }
    }

    /// <summary>
    /// Used to track a single feature as used without any context.  Default usage count will be 1.
    /// 
    /// No multi-tier context is provided.  In some registrations (via GenericSummaryLevels) there is a '.' as a catch all as the 'final' 
    /// summary level and then a particular target under that summary level.  This overload of LogUse will go to the '.' catch all.
    /// 
    /// Only one occurrence of the feature should occur per userId.  Additional occurrences will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    public static void LogUse(string featureId, string userId)
    {
      // Empty context and context id stand for the case with no context. The handler receives ""
      // as both the level and the target.
      LogUse(featureId, userId, "", "", 1);
    }

    /// <summary>
    /// Used to track a single feature as used without any context.  Default usage count will be 1.
    /// 
    /// No multi-tier context is provided.  In some registrations (via GenericSummaryLevels) there is a '.' as a catch all as the 'final' 
    /// summary level and then a particular target under that summary level.  This overload of LogUse will go to the '.' catch all.
    /// 
    /// Only one occurrence of the feature should occur per usageCount.  Excess will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="usageCount">The usage count for when a particular entry has been used multiple times.  Usually 1.</param>
    public static void LogUse(string featureId, string userId, int usageCount)
    {
      LogUse(featureId, userId, "", "", usageCount);
    }

    /// <summary>
    /// Used to track a single feature as used under a single context.  Default usage count will be 1.
    /// 
    /// The context.
    ///
    /// In some registrations (via GenericSummaryLevels) the summary level 'context' may be the final summary level and will match exactly,
    /// or may not be the final summary level, and will be sent one level above any registered particular targets, or may not match
    /// any registration in any way and all logged to the '.' catch all final summary level.
    /// 
    /// Only one occurrence of the feature should occur per userId.  Additional occurrences will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="context">The usage context where it is being tracked. (E.x. "Link", "Page" )</param>
    /// <param name="contextId">The usage context id for context where it is being tracked. (E.x. "AboutEpic", "contact-us" )</param>
    public static void LogUse(string featureId, string userId, string context, string contextId)
    {
      LogUse(featureId, userId, context, contextId, 1);
    }

    /// <summary>
    /// Used to track a context and the number of times.
    /// 
    /// The context.
    ///
    /// In some registrations (via GenericSummaryLevels) the summary level 'context' may be the final summary level and will match exactly,
    /// or may not be the final summary level, and will be sent one level above any registered particular targets, or may not match
    /// any registration in any way and all logged to the '.' catch all final summary level.
    /// 
    /// Only one occurrence of the feature should occur per usageCount.  Excess will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="context">The usage context where it is being tracked. (E.x. "Link", "Page" )</param>
    /// <param name="contextId">The usage context id for context where it is being tracked. (E.x. "AboutEpic", "contact-us" )</param>
    /// <param name="usageCount">The usage count for when a particular context has been used multiple times.  Usually 1.</param>
    public static void LogUse(string featureId, string userId, string context, string contextId, int usageCount)
    {
      // When no handler is registered, tracking does nothing. Bad input is also dropped silently
      // instead of throwing, so tracking never breaks the caller.
      if (TrackerHandler == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(featureId))
      {
        return;
      }
      if (string.IsNullOrEmpty(userId))
      {
        return;
      }
      // Zero and negative counts are ignored.
      if (usageCount <= 0)
      {
        return;
      }

      // The single context becomes a one-entry map from context to a list holding one context id.
      // This is the same shape the multi-use calls send.
      List<string> contextIds = new List<string>();
      contextIds.Add(contextId);

      Dictionary<string, List<string>> summaryLevelInfo = new Dictionary<string, List<string>>();
      // A null context would throw here, because Dictionary keys cannot be null.
      summaryLevelInfo.Add(context, contextIds);

      TrackerHandler.LogUse(featureId, userId, summaryLevelInfo, usageCount);
    }

    /// <summary>
    /// Used to log a multi-tier context and the count.
    /// 
    /// The usage summary level info and usage info contexts, which must match in their order.
    /// 
    /// In some registrations (via GenericSummaryLevels) the summary level 'context' may be the final summary level and will match exactly,
    /// or may not be the final summary level, and will be sent one level above any registered particular targets, or may not match
    /// any registration in any way and all logged to the '.' catch all final summary level.
    /// 
    /// Only one occurrence of the feature should occur per userId.  Additional occurrences will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="context">The multi-tier context.</param>
    public static void LogUse(string featureId, string userId, MultiTier context)
    {
      LogUse(featureId, userId, context, 1);
    }

    /// <summary>
    /// Used to log a multi-tier context and the count.
    /// 
    /// The usage summary level info and usage info contexts, which must match in their order.
    /// 
    /// In some registrations (via GenericSummaryLevels) the summary level 'context' may be the final summary level and will match exactly,
    /// or may not be the final summary level, and will be sent one level above any registered particular targets, or may not match
    /// any registration in any way and all logged to the '.' catch all final summary level.
    /// 
    /// Only one occurrence of the feature should occur per usageCount.  Excess will be ignored.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="context">The multi-tier context.</param>
    /// <param name="usageCount">The usage count for when a particular context has been used multiple times.  Usually 1.</param>
    public static void LogUse(string featureId, string userId, MultiTier context, int usageCount)
    {
      if (TrackerHandler == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(featureId))
      {
        return;
      }
      if (string.IsNullOrEmpty(userId))
      {
        return;
      }
      if (usageCount <= 0)
      {
        return;
      }

      // context is not null-checked, so a null MultiTier throws here. It is not silently ignored
      // like the other bad input.
      Tuple<string, string> summaryLevelUsageInfo = context.ConvertToString();

      List<string> contextIds = new List<string>();
      contextIds.Add(summaryLevelUsageInfo.Item2);

      Dictionary<string, List<string>> summaryLevelInfo = new Dictionary<string, List<string>>();
      // The key is the '^'-joined, sorted levels. The single list entry is the targets joined in
      // that same order, so the positions line up.
      summaryLevelInfo.Add(summaryLevelUsageInfo.Item1, contextIds);

      TrackerHandler.LogUse(featureId, userId, summaryLevelInfo, usageCount);
    }

    /// <summary>
    /// Used to log potentially multiple multi-tier contexts, accompanied by a usage count.  The entire multi-tier
    /// context should all be alike as represented by levels of context, with a 1-to-1 count used for those levels.  Typically usageCount is 1.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="summaryLevelInfo">The usage summary level info context, with a '^' delimitted pairing with usageInfo.</param>
    public static void LogMultiUse(string featureId, string userId, Dictionary<string, List<string>> summaryLevelInfo)
    {
      LogMultiUse(featureId, userId, summaryLevelInfo, 1);
    }

    /// <summary>
    /// Used to log potentially multiple multi-tier contexts, accompanied by a usage count.  The entire multi-tier
    /// context should all be alike as represented by levels of context, with a 1-to-1 count used for those levels.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="summaryLevelInfo">The usage summary level info context, with a '^' delimitted pairing with usageInfo.</param>
    /// <param name="usageCount">The usage count for when a particular context has been used multiple times.  Usually 1.</param>
    public static void LogMultiUse(string featureId, string userId, Dictionary<string, List<string>> summaryLevelInfo, int usageCount)
    {
      if (TrackerHandler == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(featureId))
      {
        return;
      }
      if (string.IsNullOrEmpty(userId))
      {
        return;
      }
      if (usageCount <= 0)
      {
        return;
      }
      // A null map is ignored. An empty map is still passed on to the handler.
      if (summaryLevelInfo == null)
      {
        return;
      }

      TrackerHandler.LogUse(featureId, userId, summaryLevelInfo, usageCount);
    }

    /// <summary>
    /// Used to log multiple multi-tier contexts, accompanied by a usage count.  The entire multi-tier
    /// context should all be alike as represented by levels of context, with a 1-to-1 count used for those levels.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="summaryLevelInfo">The usage summary level info context, with a '^' delimitted pairing with usageInfo.</param>
    public static void LogMultiUse(string featureId, string userId, List<MultiTier> summaryLevelInfo)
    {
      LogMultiUse(featureId, userId, summaryLevelInfo, 1);
    }

    /// <summary>
    /// Used to log multiple multi-tier contexts, accompanied by a usage count.  The entire multi-tier
    /// context should all be alike as represented by levels of context, with a 1-to-1 count used for those levels.
    /// </summary>
    /// <param name="featureId">The name of the feature.</param>
    /// <param name="userId">The user id of who is using the feature.</param>
    /// <param name="summaryLevelInfo">The usage summary level info context, with a '^' delimitted pairing with usageInfo.</param>
    /// <param name="usageCount">The usage count for when a particular context has been used multiple times.  Usually 1.</param>
    public static void LogMultiUse(string featureId, string userId, List<MultiTier> summaryLevelInfo, int usageCount)
    {
      if (TrackerHandler == null)
      {
        return;
      }
      if (string.IsNullOrEmpty(featureId))
      {
        return;
      }
      if (string.IsNullOrEmpty(userId))
      {
        return;
      }
      if (usageCount <= 0)
      {
        return;
      }
      // A null or empty list is ignored, so the handler never receives an empty map from this
      // overload.
      if (summaryLevelInfo == null || !summaryLevelInfo.Any())
      {
        return;
      }

      Dictionary<string, List<string>> fullInfo = new Dictionary<string, List<string>>();
      foreach (MultiTier multiTier in summaryLevelInfo)
      {
        Tuple<string, string> summaryLevelUsageInfo = multiTier.ConvertToString();
        List<string> contextIds;

        // MultiTiers with the same level set are merged under one key. For example, tiers (Page,
        // a) and (Page, b) give Page → [a, b].
        if (fullInfo.TryGetValue(summaryLevelUsageInfo.Item1, out contextIds))
        {
          contextIds.Add(summaryLevelUsageInfo.Item2);
        }
        else
        {
          contextIds = new List<string>();
          contextIds.Add(summaryLevelUsageInfo.Item2);
          fullInfo.Add(summaryLevelUsageInfo.Item1, contextIds);
        }
      }
      TrackerHandler.LogUse(featureId, userId, fullInfo, usageCount);
    }
  }
}
