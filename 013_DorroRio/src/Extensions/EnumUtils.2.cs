using System;
using System.ComponentModel;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Utility methods for Enums
  /// </summary>
  public static class EnumUtils
  {
    /// <summary>
    ///   <para>
    /// Determines if there's enum with the given "stringified" representation</para>
    /// </summary>
    public static Enum FromDescription(string value, Type enumType)
    {
      // The first value whose description matches wins. The match is exact and case-sensitive.
      foreach (Enum val in Enum.GetValues(enumType))
      {
        var desc = val.ToDescription();
        if (value == desc)
        {
          return val;
        }
      }
      // Null or unmatched text throws here. The overload below returns a default value instead.
      throw new InvalidEnumArgumentException(string.Format("An enum of type {0} does not have a description matching {1}", enumType, value));
    }

    /// <summary>
    ///   <para>
    /// Determines if there's enum with the given "stringified" representation</para>
    /// </summary>
    public static Enum FromDescription(string value, Type enumType, Enum defaultValue)
    {
      foreach (Enum val in Enum.GetValues(enumType))
      {
        var desc = val.ToDescription();
        if (value == desc)
        {
          return val;
        }
      }
      return defaultValue;
    }
  }
}
