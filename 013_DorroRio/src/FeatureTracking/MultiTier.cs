using System;
using System.Collections.Generic;
using System.Linq;

namespace DorroRio.FeatureTracking
{
  /// <summary>
  /// One tier of summary level and targets.
  /// 
  /// Lengthy descriptions as to what summary levels and targets are can be found in TrackerHandler.cs
  /// </summary>
  public class SummaryLevelTarget
  {
    /// <summary>
    /// The summary level. 
    /// 
    /// Cannot contain '^'.
    /// </summary>
    public string SummaryLevel { get; }

    /// <summary>
    /// The target.
    /// 
    /// Cannot contain '^'.
    /// </summary>
    public string Target { get; }

    /// <summary>
    /// Creates a tier of summary level and targets.
    /// </summary>
    public SummaryLevelTarget(string level, string target)
    {
      // Argument validation
      if (level == null)
      {
        throw new ArgumentNullException("level", "Must provide a level");
      }
      if (target == null)
      {
        throw new ArgumentNullException("targets", "Must provide a target");
      }
      if (level.Contains("^"))
      {
        throw new ArgumentException("Must provide a single level", "level");
      }
      if (target.Contains("^"))
      {
        throw new ArgumentException("Must provide a single target", "target");
      }

      // Local data updates
      SummaryLevel = level;
      Target = target;
    }

    #region Overrides

    /// <summary>
    /// True if this SummaryLevelTarget is the same as the provided object.
    /// </summary>
    public override bool Equals(object obj)
    {
      // Any object that is not a SummaryLevelTarget, including null, is never equal.
      SummaryLevelTarget other = obj as SummaryLevelTarget;

      if (other == null)
      {
        return false;
      }

      // The comparison is ordinal and case-sensitive, because it uses string.Equals on both
      // fields.
      if (!SummaryLevel.Equals(other.SummaryLevel))
      {
        return false;
      }
      if (!Target.Equals(other.Target))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Returns a hew hash code for the current object.
    /// </summary>
    public override int GetHashCode()
    {
      // The hash combines both fields in a fixed order. It stays consistent with Equals because
      // equal levels and targets give the same hash.
      var hashCode = -1534893178;
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(SummaryLevel);
      hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Target);
      return hashCode;
    }

    #endregion
  }

  /// <summary>
  /// Represents a single tracking entry with multiple tiers of summary levels and targets.
  /// 
  /// Two MultiTier objects with a matching list of tiers are considered to be the same, despite order.
  /// 
  /// Lengthy descriptions as to what summary levels and targets are can be found in TrackerHandler.cs
  /// </summary>
  public class MultiTier
  {
    /// <summary>
    /// A HashSet of unrelated levels and targets grouped together on this tracking call.
    /// Multi-Tier event logging is defined in TrackerHandler 
    /// </summary>
    protected HashSet<SummaryLevelTarget> Tiers { get; }

    /// <summary>
    /// The number of tiers.
    /// </summary>
    public int TierCount => Tiers.Count;

    /// <summary>
    /// Creates a multiple tiers for each broken out summary level/targets  
    /// </summary>
    public MultiTier(SummaryLevelTarget tier, params SummaryLevelTarget[] tiers)
    {
      // The first tier is required and the rest are optional. Joining them keeps the set from ever
      // being empty through this constructor.
      SummaryLevelTarget[] combined = new SummaryLevelTarget[1 + tiers.Length];
      combined[0] = tier;
      tiers.CopyTo(combined, 1);
      // The HashSet drops duplicate tiers. TierCount can therefore be less than the number of
      // arguments.
      Tiers = new HashSet<SummaryLevelTarget>(combined);
    }

    /// <summary>
    /// Converts '^' delimitated summary levels and targets into a multi-tier event logging format.
    /// </summary>
    public MultiTier(string levels, string targets)
        : this(levels.Split('^'), targets.Split('^'))
    {
    }

    /// <summary>
    /// Creates multiple tiers for each broken out summary level/targets   
    /// </summary>
    public MultiTier(string[] levels, string[] targets)
    {
      Tiers = new HashSet<SummaryLevelTarget>();

      SetUpTiers(levels, targets);
    }

    private void SetUpTiers(string[] levels, string[] targets)
    {
      // Levels and targets pair by index. Unequal counts cannot be paired, so they are rejected
      // before any tier is added.
      if (levels.Length != targets.Length)
      {
        throw new ArgumentException("Must provide even number of levels and targets");
      }

      // For each level add the paired target
      for (int levelIndex = 0; levelIndex < levels.Length; levelIndex++)
      {
        // A duplicate level and target pair is dropped by the set. Each SummaryLevelTarget
        // constructor still rejects null parts and parts containing '^'.
        Tiers.Add(new SummaryLevelTarget(levels[levelIndex], targets[levelIndex]));
      }
    }

    /// <summary>
    /// Converts the tiers into SummaryLevelInfo and UsageInfo strings.
    /// </summary>
    /// <returns>Tuple&lt;string SummaryLevelInfo, string UsageInfo&gt;.</returns>
    public Tuple<string, string> ConvertToString()
    {
      // The tiers are sorted by level so the joined strings do not depend on set order. For
      // example, tiers {B,x} and {A,y} give ("A^B", "y^x").
      List<SummaryLevelTarget> tiersOrdered = new List<SummaryLevelTarget>(Tiers);

      tiersOrdered.Sort((x, y) => {
        // Two tiers with the same level keep no guaranteed relative order, because List.Sort is
        // not stable.
        return string.Compare(x.SummaryLevel, y.SummaryLevel);
      });

      // A null start marks the first item, so no '^' goes before it. An empty set returns (null,
      // null).
      string summaryLevelInfo = null;
      string usageInfo = null;

      foreach (SummaryLevelTarget tier in tiersOrdered)
      {
        summaryLevelInfo += (summaryLevelInfo == null ? "" : "^") + tier.SummaryLevel;
        usageInfo += (usageInfo == null ? "" : "^") + tier.Target;
      }

      return new Tuple<string, string>(summaryLevelInfo, usageInfo);
    }

    #region Overrides

    /// <summary>
    /// True if this MultiTier is the same as the provided object.
    /// 
    /// Comparison is a non-specific order based set comparison.
    /// </summary>
    public override bool Equals(object obj)
    {
      MultiTier other = obj as MultiTier;

      if (other == null)
      {
        return false;
      }

      // Equality ignores order: two MultiTiers with the same tiers in any order are equal.
      return Tiers.SetEquals(other.Tiers);
    }

    /// <summary>
    /// Returns a hew hash code for the current object.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = -1694563106;
      // XOR does not depend on order, which matches the order-free Equals.
      foreach (SummaryLevelTarget tier in Tiers)
      {
        hashCode ^= tier.GetHashCode();
      }
      return hashCode;
    }

    #endregion
  }
}
